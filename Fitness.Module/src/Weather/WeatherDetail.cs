namespace Fitness.Module.Weather
{
    /// <summary>
    /// 详细天气表示对象
    /// </summary>
    public class WeatherDetail
    {
        #region 构造方法 -------------------------------------------

        /// <summary>
        /// 构造方法
        /// </summary>
        private WeatherDetail() { }

        /// <summary>
        /// 构造方法，以从网络读取的字符串数据解析
        /// </summary>
        /// <param name="data"></param>
        public WeatherDetail(string[] data) : this()
        {
            // A null array leaves the object invalid with all properties null, instead of
            // throwing.
            if (data == null)
            {
                return;
            }

            // At least 32 entries are required, although only indexes 0 to 21 are read below.
            // Entries from 22 onward are accepted but ignored.
            if (data.Length < 32)
            {
                return;
            }

            // The first seven entries are single-value header fields, kept as raw strings with no
            // conversion.
            this.FullCityName = data[0];
            this.CityName = data[1];
            this.CityCode = data[2];
            this.UpdateDate = data[3];
            this.TodayStatus = data[4];
            this.AirQuality = data[5];
            this.Parameters = data[6];

            // Each day takes five consecutive entries in the order description, temperature, wind
            // power, morning image, evening image. Today uses 7–11, tomorrow 12–16 and the day
            // after 17–21.
            this.Today = new WeatherField(data[7], data[8], data[9], data[10], data[11]);
            this.Tomorrow = new WeatherField(data[12], data[13], data[14], data[15], data[16]);
            this.AfterTomorrow = new WeatherField(data[17], data[18], data[19], data[20], data[21]);
            // This is set last, so IsValid is true only after every field has been assigned. The
            // setters stay public, though, so later edits are not checked against it.
            this.IsValid = true;

        }

        #endregion

        #region 属性 -------------------------------------------

        /// <summary>
        /// 全市名
        /// </summary>
        public string FullCityName { get; set; }

        /// <summary>
        /// 城市名
        /// </summary>
        public string CityName { get; set; }

        /// <summary>
        /// 城市代码
        /// </summary>
        public string CityCode { get; set; }

        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        public string UpdateDate { get; set; }

        /// <summary>
        /// 今日天气简单
        /// </summary>
        public string TodayStatus { get; set; }

        /// <summary>
        /// 空气质量指数
        /// </summary>
        public string AirQuality { get; set; }

        /// <summary>
        /// 其它参数
        /// </summary>
        public string Parameters { get; set; }

        /// <summary>
        /// 今天的信息结构
        /// </summary>
        public WeatherField Today { get; set; }

        /// <summary>
        /// 明天的详细信息
        /// </summary>
        public WeatherField Tomorrow { get; set; }

        /// <summary>
        /// 后天的详细信息
        /// </summary>
        public WeatherField AfterTomorrow { get; set; }

        /// <summary>
        /// 表示当前信息是否有效
        /// </summary>
        public bool IsValid { get; private set; }

        #endregion

        public override string ToString()
        {
            // Returns null when the input was rejected, since TodayStatus is assigned only on a
            // successful parse.
            return this.TodayStatus;
        }
    }

    /// <summary>
    /// 表示某天的天气信息
    /// </summary>
    public class WeatherField
    {
        /// <summary>
        /// Private so a day can only be built with all five values supplied together.
        /// </summary>
        private WeatherField() { }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="description"></param>
        /// <param name="temperature"></param>
        /// <param name="windpower"></param>
        /// <param name="imagefrom"></param>
        /// <param name="imageto"></param>
        public WeatherField(string description, string temperature, string windpower, string imagefrom, string imageto)
            : this()
        {
            this.Description = description;
            this.Temperature = temperature;
            this.WindPower = windpower;
            this.ImageFrom = imagefrom;
            // Values are stored as given, with no null or format check; Temperature and WindPower
            // stay as text.
            this.ImageTo = imageto;            
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// 温度
        /// </summary>
        public string Temperature { get; private set; }

        /// <summary>
        /// 风级
        /// </summary>
        public string WindPower { get; private set; }

        /// <summary>
        /// 当天的图片
        /// </summary>
        public string ImageFrom { get; private set; }

        /// <summary>
        /// 当天的图片
        /// </summary>
        public string ImageTo { get; private set; }

        /// <summary>
        /// 返回描述文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Description;
        }
    }
}
