/*
 * The access key, secret key and region used for AWS.
 */
namespace ixtaTra.Core
{
    public class AwsConfig
    {
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string Region { get; set; }
    }
}
