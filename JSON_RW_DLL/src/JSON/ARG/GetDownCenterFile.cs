/*
 * Holds two strings, LOGIN_ID and FILENAME, and has no other members.
 */
namespace JSON_RW_DLL.JSON.ARG
{
    public class GetDownCenterFile
    {
        public string LOGIN_ID { get; set; }
        public string FILENAME { get; set; }
    }
}
