/*
 * Carries only LOGIN_ID and CLIENT_ID as strings and has no logic.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetAllProjects
    {
        public string LOGIN_ID { get; set; }

        public string CLIENT_ID { get; set; }
    }
}
