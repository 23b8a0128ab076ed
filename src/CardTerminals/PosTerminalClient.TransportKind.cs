namespace CardTerminals
{
    partial class PosTerminalClient
    {
        /// <summary>
        /// How the terminal is reached: over the network or over a serial line.
        /// </summary>
        public enum TransportKind
        {
            LAN,
            SERIAL,
            RS232 = SERIAL
        }
    }
}
