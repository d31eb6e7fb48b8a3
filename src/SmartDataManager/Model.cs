/*
 * Maps each ModelType value to its display name; a value with no case falls out of the switch and
 * yields an empty string.
 */
namespace SmartDataManager
{
    public class Model
    {
        public enum ModelType
        {
            MBF6010 = 0,
        }
        public static string ModelName(ModelType model)
        {
            switch (model)
            {
                case ModelType.MBF6010:
                    return "MBF-6010";
                default:
                    break;
            }
            return "";
        }
    }
}
