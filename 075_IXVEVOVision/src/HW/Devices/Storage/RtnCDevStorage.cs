namespace IXVEVO.Vision.HW.Devices.Storage
{
    /// <summary>
    /// Return codes of storage class
    /// 보조기억장치 클래스 리턴 코드
    /// </summary>
    public static class RtnCDevStorage
    {
        /// <summary>
        /// Return codes of storage class.
        /// 보조기억장치 클래스의 리턴 코드.
        /// </summary>
        public static int Code
        {
            // Fixed value every call; changing it renumbers all storage return codes built on this
            // base.
            get { return 15000000; }
        }
    }
}
