using System.Text.Json.Serialization;

namespace ResumeSdk.ApiImpl.Response
{
    /// <summary>
    /// Holds the personal details of one parsed CV as returned by the parsing service. Every field,
    /// even age, height, birthday and work years, is a string, so values pass through unparsed and
    /// callers must convert them. With default System.Text.Json settings, a JSON number in one of
    /// these fields throws instead of converting. Keys missing from the response leave the property
    /// null. The JsonPropertyName attributes pin the snake_case keys and take precedence over any
    /// naming policy, so renaming those C# properties is safe. Properties without the attribute are
    /// matched by their C# name under the serializer options in use, so renaming them changes which
    /// key they bind to.
    /// </summary>
    public class ResumeParserResponseResult
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 姓
        /// </summary>
        public string Surname { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        public string Height { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        public string Weight { get; set; }
        /// <summary>
        /// 婚姻状况
        /// </summary>
        [JsonPropertyName("marital_status")]
        public string MaritalStatus { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string Birthday { get; set; }
        /// <summary>
        /// 户籍地址
        /// </summary>
        [JsonPropertyName("hukou_address")]
        public string HukouAddress { get; set; }
        /// <summary>
        /// 标准化户口地址
        /// </summary>
        [JsonPropertyName("hukou_address_norm")]
        public string HukouAddressNorm { get; set; }
        /// <summary>
        /// 籍贯地址
        /// </summary>
        [JsonPropertyName("hometown_address")]
        public string HometownAddress { get; set; }
        /// <summary>
        /// 标准化籍贯地址
        /// </summary>
        [JsonPropertyName("hometown_address_norm")]
        public string HometownAddressNorm { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        [JsonPropertyName("id_card")]
        public string IdCard { get; set; }
        /// <summary>
        /// 种族
        /// </summary>
        public string Race { get; set; }
        /// <summary>
        /// 国籍
        /// </summary>
        public string Nationality { get; set; }
        /// <summary>
        /// 政治面貌
        /// </summary>
        [JsonPropertyName("polit_status")]
        public string PolitStatus { get; set; }
        /// <summary>
        /// 血型
        /// </summary>
        [JsonPropertyName("blood_type")]
        public string BloodType { get; set; }
        /// <summary>
        /// 工作年限
        /// </summary>
        [JsonPropertyName("work_year")]
        public string WorkYear { get; set; }
        /// <summary>
        /// 标准化工作年限
        /// </summary>
        [JsonPropertyName("work_year_norm")]
        public string WorkYearNorm { get; set; }
        /// <summary>
        /// 申请人能使用的另一套工作年限的计算方式
        /// </summary>
        [JsonPropertyName("work_year_inf")]
        public string WorkYearInf { get; set; }
        /// <summary>
        /// 开始工作时间
        /// </summary>
        [JsonPropertyName("work_start_time")]
        public string WorkStartTime { get; set; }
    }
}
