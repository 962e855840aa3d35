// TEMPORARY skeleton
namespace Infralution.Licensing { class BigInteger {} static class LicenseUtilities {} }
namespace BelviRo { static class Licensing {} }
namespace BelviRo.com.norreno { public class SnLService {} public class PostSnLCompletedEventArgs : System.EventArgs {} }
