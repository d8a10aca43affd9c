/*
 * Shape of the parse reply: a status block plus a result object whose scalars are all strings and
 * whose repeated sections are lists of small nested types. Status and Result bind through explicit
 * JsonPropertyName attributes, while every member of the nested classes relies on its own
 * snake_case name matching the JSON field exactly. The types hold data only, with no validation,
 * parsing or cross-checking, so callers read Status and then pick values from Result.
 */
using System.Text.Json.Serialization;

namespace ResumeSdk.ApiImpl.Response;


public class ResumeParserResponse
{
    /// <summary>
    /// Status and Result are set independently by the deserializer, so a reply with no result field
    /// leaves Result null even when Status is present, and callers should check both before reading
    /// fields.
    /// </summary>
    [JsonPropertyName("status")]
    public BaseResponseStatus Status { get; set; }

    [JsonPropertyName("result")]
    public ResumeParserResponseResult Result { get; set; }

    /// <summary>
    /// Members carry no attributes, so their names are the wire names. Renaming one to a C# style
    /// name would stop it binding unless a JsonPropertyName attribute with the old name is added.
    /// </summary>
    public class ResumeParserResponseResult
    {
        public string name { get; set; }
        public string surname { get; set; }
        public string gender { get; set; }
        public string gender_inf { get; set; }
        /// <summary>
        /// Values such as age, height, weight and work_year are typed string, so an empty or
        /// non-numeric value arrives as text, and callers must parse it and handle any failure
        /// themselves.
        /// </summary>
        public string age { get; set; }
        public string age_inf { get; set; }
        public string height { get; set; }
        public string weight { get; set; }
        public string marital_status { get; set; }
        public string birthday { get; set; }
        public string hukou_address { get; set; }
        /// <summary>
        /// Each _norm or _inf member is a separate string from its base field, and nothing in this
        /// class derives one from the other or keeps them consistent.
        /// </summary>
        public string hukou_address_norm { get; set; }
        public string hometown_address { get; set; }
        public string hometown_address_norm { get; set; }
        public string id_card { get; set; }
        public string race { get; set; }
        public string nationality { get; set; }
        public string polit_status { get; set; }
        public string blood_type { get; set; }
        public string star_sign { get; set; }
        public string languages { get; set; }
        public string english_level { get; set; }
        public string computer_level { get; set; }
        public string blog { get; set; }
        public string apply_job { get; set; }
        public string apply_cpy { get; set; }
        public string work_year { get; set; }
        public string work_year_norm { get; set; }
        public string work_year_inf { get; set; }
        public string work_start_time { get; set; }
        public string work_start_time_inf { get; set; }
        public string work_position { get; set; }
        public string work_pos_type_p { get; set; }
        public string work_company { get; set; }
        public string work_industry { get; set; }
        public string work_status { get; set; }
        public string work_salary { get; set; }
        /// <summary>
        /// work_salary_min and work_salary_max are independent strings; this class neither fills
        /// them from work_salary nor checks that the min is not above the max.
        /// </summary>
        public string work_salary_min { get; set; }
        public string work_salary_max { get; set; }
        public string work_location { get; set; }
        public string work_location_norm { get; set; }
        public string work_job_nature { get; set; }
        public string has_oversea_edu { get; set; }
        public string has_oversea_exp { get; set; }
        public string grad_time { get; set; }
        public string college { get; set; }
        public string college_type { get; set; }
        public string college_rank { get; set; }
        public string college_dept { get; set; }
        public string major { get; set; }
        public string degree { get; set; }
        public string recruit { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string virtual_phone { get; set; }
        public string virtual_phone_time { get; set; }
        public string qq { get; set; }
        public string weixin { get; set; }
        public string postal_code { get; set; }
        public string city { get; set; }
        public string city_norm { get; set; }
        public string living_address { get; set; }
        public string living_address_norm { get; set; }
        public string expect_job { get; set; }
        public string expect_cpy { get; set; }
        public string expect_salary { get; set; }
        public string expect_salary_min { get; set; }
        public string expect_salary_max { get; set; }
        public string expect_industry { get; set; }
        public string expect_time { get; set; }
        public string expect_jnature { get; set; }
        public string expect_jstatus { get; set; }
        public string expect_jlocation { get; set; }
        public string expect_jlocation_norm { get; set; }
        public string resume_type { get; set; }
        public string resume_source { get; set; }
        public string resume_id { get; set; }
        public string resume_name { get; set; }
        public string resume_parse_time { get; set; }
        public string resume_update_time { get; set; }
        public string resume_integrity { get; set; }
        /// <summary>
        /// avatar_url and avatar_data are plain strings with no decoding here, so any conversion of
        /// their contents is left to the caller.
        /// </summary>
        public string avatar_url { get; set; }
        public string avatar_data { get; set; }
        /// <summary>
        /// The cont_ members are free-standing strings beside the structured lists below. Nothing
        /// ties, for example, cont_job_exp to job_exp_objs, so the two may disagree.
        /// </summary>
        public string cont_basic_info { get; set; }
        public string cont_expect_job { get; set; }
        public string cont_education { get; set; }
        public string cont_job_exp { get; set; }
        public string cont_proj_exp { get; set; }
        public string cont_internship { get; set; }
        public string cont_social_exp { get; set; }
        public string cont_campus_exp { get; set; }
        public string cont_job_skill { get; set; }
        public string cont_my_desc { get; set; }
        public string cont_hobby { get; set; }
        public string cont_language { get; set; }
        public string cont_certificate { get; set; }
        public string cont_award { get; set; }
        public string cont_training { get; set; }
        public string cont_course { get; set; }
        public string cont_research { get; set; }
        public string cont_my_project { get; set; }
        public string cont_cover_letter { get; set; }
        public string cont_extra_info { get; set; }
        public string raw_text { get; set; }
        /// <summary>
        /// Each list starts empty, so a reply that omits the array leaves an empty list rather than
        /// null. An explicit JSON null still replaces it with null, so code that iterates should
        /// allow for both.
        /// </summary>
        public List<education_obj> education_objs { get; set; } = new List<education_obj>();
        public List<job_exp_obj> job_exp_objs { get; set; } = new List<job_exp_obj>();
        public List<social_exp_obj> social_exp_objs { get; set; } = new List<social_exp_obj>();
        public List<proj_exp_obj> proj_exp_objs { get; set; } = new List<proj_exp_obj>();
        public List<training_obj> training_objs { get; set; } = new List<training_obj>();
        public List<skills_obj> skills_objs { get; set; } = new List<skills_obj>();
        public List<lang_obj> lang_objs { get; set; } = new List<lang_obj>();
        /// <summary>
        /// cert_objs holds only the langcert_ language-certificate fields, while all_cert_objs
        /// holds name and type pairs; they bind from separate JSON arrays and are never merged
        /// here.
        /// </summary>
        public List<cert_obj> cert_objs { get; set; } = new List<cert_obj>();
        public List<all_cert_obj> all_cert_objs { get; set; } = new List<all_cert_obj>();
    }

    /// <summary>
    /// One entry of education_objs. start_date and end_date are strings with no format enforced, so
    /// any date parsing and its failure cases belong to the caller.
    /// </summary>
    public class education_obj
    {
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string edu_college { get; set; }
        public string edu_college_type { get; set; }
        public string edu_college_rank { get; set; }
        public string edu_college_dept { get; set; }
        public string edu_major { get; set; }
        public string edu_recruit { get; set; }
        public string edu_gpa { get; set; }
        public string edu_degree { get; set; }
        public string edu_degree_norm { get; set; }
        public string edu_content { get; set; }
    }

    /// <summary>
    /// One entry of job_exp_objs. It has job_pos_type and job_pos_type_p, which social_exp_obj
    /// lacks, and otherwise the same eighteen members, yet the two are distinct, unrelated types.
    /// </summary>
    public class job_exp_obj
    {
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string job_cpy { get; set; }
        public string job_cpy_nature { get; set; }
        public string job_cpy_size { get; set; }
        public string job_cpy_desc { get; set; }
        public string job_industry { get; set; }
        public string job_position { get; set; }
        public string job_pos_type { get; set; }
        public string job_pos_type_p { get; set; }
        public string job_dept { get; set; }
        public string job_nature { get; set; }
        public string job_salary { get; set; }
        public string job_staff { get; set; }
        public string job_report_to { get; set; }
        public string job_location { get; set; }
        public string job_why_leave { get; set; }
        public string job_duration { get; set; }
        public string job_capacity { get; set; }
        public string job_content { get; set; }
    }

    /// <summary>
    /// Entry of social_exp_objs; because it is a separate class, code written for job_exp_obj has
    /// to be duplicated or mapped to handle these entries.
    /// </summary>
    public class social_exp_obj
    {
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string job_cpy { get; set; }
        public string job_cpy_nature { get; set; }
        public string job_cpy_size { get; set; }
        public string job_cpy_desc { get; set; }
        public string job_industry { get; set; }
        public string job_position { get; set; }
        public string job_dept { get; set; }
        public string job_nature { get; set; }
        public string job_salary { get; set; }
        public string job_staff { get; set; }
        public string job_report_to { get; set; }
        public string job_location { get; set; }
        public string job_why_leave { get; set; }
        public string job_duration { get; set; }
        public string job_capacity { get; set; }
        public string job_content { get; set; }
    }

    public class proj_exp_obj
    {
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string proj_name { get; set; }
        public string proj_cpy { get; set; }
        public string proj_position { get; set; }
        public string proj_content { get; set; }
        public string proj_resp { get; set; }
    }

    public class training_obj
    {
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string train_org { get; set; }
        public string train_loc { get; set; }
        public string train_cert { get; set; }
        public string train_cont { get; set; }
    }

    /// <summary>
    /// skills_level and skills_time are strings, so any ranking or duration arithmetic over them
    /// needs parsing first.
    /// </summary>
    public class skills_obj
    {
        public string skills_name { get; set; }
        public string skills_level { get; set; }
        public string skills_time { get; set; }
    }

    /// <summary>
    /// language_read_write and language_listen_speak sit beside language_level, with no rule
    /// linking the three.
    /// </summary>
    public class lang_obj
    {
        public string language_name { get; set; }
        public string language_level { get; set; }
        public string language_read_write { get; set; }
        public string language_listen_speak { get; set; }
    }
    public class cert_obj
    {
        public string langcert_lang { get; set; }
        public string langcert_name { get; set; }
        public string langcert_score { get; set; }
    }

    /// <summary>
    /// Holds only a name and a type per entry; unlike cert_obj, it has no score member.
    /// </summary>
    public class all_cert_obj
    {
        public string cert_name { get; set; }
        public string cert_type { get; set; }
    }
}
