namespace VSDSupport
{
    public enum TOOL_TYPES
    {
        CAMERA,
        POSITIONS,
        STAGE_SIZE,
        CREATE_POSITION,
        RENAME_POSITION,
        MOVE_POSITIONS,
        ROTATE_POSITIONS,
        SHELL_PARAMETERS
    }

    public enum APPLICATION_VERSION
    {
        PRO
    }

    public class General
    {
        /// <summary>
        /// Text that is no integer gives 0.
        /// </summary>
        public static int ToInt32(string value)
        {
            int result;
            if (int.TryParse(value, out result))
            {
                return result;
            }
            return 0;
        }
    }
}
