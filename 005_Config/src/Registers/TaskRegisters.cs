namespace Registers
{
    /// <summary>
    /// Holds four register values with no range checks. DeviceChannel keeps one instance and
    /// overwrites all four fields at once.
    /// </summary>
    class TaskRegisters
    {
        private int features;
        private int sectorCount;
        private int lbaLow;
        private int command;

        public int Features
        {
            get { return features; }
            set { features = value; }
        }

        public int SectorCount
        {
            get { return sectorCount; }
            set { sectorCount = value; }
        }

        public int LbaLow
        {
            get { return lbaLow; }
            set { lbaLow = value; }
        }

        public int Command
        {
            get { return command; }
            set { command = value; }
        }
    }
}
