/*
 * Plain holder for a transfer's speed plus its received and total byte counts.
 */
namespace clfNavigatorUpdate_new
{
    public class ProgressData
    {
        public double Speed { get; set; }
        public long BytesReceived { get; set; }
        public long TotalBytes { get; set; }

        public ProgressData()
        {
        }
    }
}
