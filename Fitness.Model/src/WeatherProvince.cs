/*
 * Holds a province code, name and pinyin code, keyed by SysID; ToString returns the province name.
 */
namespace Fitness.Model
{
    public class WeatherProvince
    {
        public int SysID { get; set; }
        public int ProvinceCode { get; set; }
        public string ProvinceName { get; set; }
        public string PinyinCode { get; set; }

        public override string ToString()
        {
            return ProvinceName;
        }
    }
}
