/*
 * String constants for image MIME types, for use as a response content type.
 */
namespace Ellatro.Common35
{
    public class MIMEType
    {
        public const string Bmp = "image/bmp";
        public const string Jpeg = "image/jpeg";
        public const string Gif = "image/gif";
        public const string Png = "image/png";
        public const string XPng = "image/x-png";
    }
}
