namespace Wellavio.Shared.Model
{
    /// <summary>
    /// All values are static, shared by the whole app, and start as empty strings. An instance
    /// holds no data of its own.
    /// </summary>
    public class DeviceDetails
    {
        /// <summary>
        /// The constructor sets nothing, because every value is static.
        /// </summary>
        public DeviceDetails()
        {
        }
        /// <summary>
        /// The Android hardware base. ro.product.board
        /// </summary>
        public static string BASE = "";

        /// <summary>
        /// Android platform
        /// </summary>
        public static string PLATFORM = "";

        /// <summary>
        /// Id of the device. ro.product.device
        /// </summary>
        public static string ID = "";

        /// <summary>
        /// The consumer-visible brand with which the product/hardware will be associated, if any. ro.product.brand
        /// </summary>
        public static string BRAND = "";

        /// <summary>
        /// The end-user-visible name for the end product. ro.product.model
        /// </summary>
        public static string MODEL = "";

        /// <summary>
        /// The name of the instruction set (CPU type + ABI convention) of native code. ro.product.cpu.abi
        /// </summary>
        public static string CPU = "";

        /// <summary>
        /// A build ID string meant for displaying to the user
        /// </summary>
        public static string DISPLAY = "";

        /// <summary>
        /// The name of the underlying board, like "goldfish".
        /// </summary>
        public static string CODE = "";

        /// <summary>
        /// The name of the design of the product. ro.product.name
        /// </summary>
        public static string NAME = "";
    }
}
