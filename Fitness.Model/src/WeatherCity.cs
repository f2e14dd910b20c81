/*
 * Holds a city with its code, its parent ProvinceCode and a pinyin code; ToString returns the city
 * name.
 */
namespace Fitness.Model
{
    public class WeatherCity
    {
        public int SysID { get; set; }
        public int CityCode { get; set; }
        public int ProvinceCode { get; set; }
        public string CityName { get; set; }
        public string PinyinCode { get; set; }

        public override string ToString()
        {
            return CityName;
        }
    }
}
