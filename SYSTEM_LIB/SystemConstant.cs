namespace SYSTEM_LIB
{
    /// <summary>
    /// システム定数
    /// The program loads this assembly by name and reads SYSTEM_TYPE by reflection, so the
    /// system it runs as is chosen by the SYSTEM_LIB that is installed next to it.
    /// </summary>
    public class SystemConstant
    {
        /// <summary>
        /// システム種別 (ApplicationConstant.SYSTEM_TYPE: 0 = CP, 1 = ES)
        /// </summary>
        public int SYSTEM_TYPE
        {
            get { return 1; }
        }
    }
}
