/*
 * Empty request type, because asking for the server time needs no arguments.
 */
using Newtonsoft.Json;

namespace JSON_RW_DLL.JSON.ARG
{
    public class GetServerTime
    {
    }
}
