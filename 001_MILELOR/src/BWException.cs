/*
 * An exception that keeps its own message text and appends it to the standard string form.
 */
namespace BW {
    public class BWException : System.Exception {
        public BWException(string msg) {
            message = msg;
        }
        public override string ToString() {
            return base.ToString() + message;
        }
        public string message { get; protected set; }
    }
}
