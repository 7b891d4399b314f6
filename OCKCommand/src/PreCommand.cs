/*
 * Minimal shape that reads only cmd from any incoming JSON text.
 */
namespace OCKCommand
{
    public class PreCommand
    {
        public string cmd { get; set; }
    }
}
