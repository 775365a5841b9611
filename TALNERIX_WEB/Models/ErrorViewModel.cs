/*
 * Carries the request ID that the error page prints.
 */
namespace ElnoTix.Models
{
    public class ErrorViewModel
    {
        public string RequestId { get; set; }
    }
}
