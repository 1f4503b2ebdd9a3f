/*
 * Holds three strings that describe one USB device: its device ID, Plug and Play device ID and
 * description. Only the constructor sets them, and the private setters stop outside code from
 * changing them.
 */
namespace QuadeTra {
    class USBDeviceInfo {
        public USBDeviceInfo(string deviceID, string pnpDeviceID, string description) {
            this.DeviceID = deviceID;
            this.PnpDeviceID = pnpDeviceID;
            this.Description = description;
        }
        public string Description { get; private set; }
        public string DeviceID { get; private set; }
        public string PnpDeviceID { get; private set; }
    }
}
