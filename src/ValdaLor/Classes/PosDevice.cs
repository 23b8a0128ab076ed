namespace ValdaLor.Classes
{
    /// <summary>
    /// A card-terminal model; ID is the DeviceID that Pos switches on.
    /// </summary>
    public class PosDevice
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public PosDevice(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
