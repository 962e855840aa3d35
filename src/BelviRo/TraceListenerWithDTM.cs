/*
 * Prefixes each line written through WriteLine(string) with the current local time as "yy-MM-dd
 * HH:mm:ss" and a space. Every constructor passes its arguments unchanged to
 * TextWriterTraceListener.
 */
using System;
using System.IO;

namespace BelviRo {
    public class TraceListenerWithDTM : System.Diagnostics.TextWriterTraceListener {
        public TraceListenerWithDTM() : base() { }
        public TraceListenerWithDTM(Stream stream) : base(stream) { }
        public TraceListenerWithDTM(string path) : base(path) { }
        public TraceListenerWithDTM(TextWriter writer) : base(writer) { }
        public TraceListenerWithDTM(Stream stream, string name) : base(stream, name) { }
        public TraceListenerWithDTM(string path, string name) : base(path, name) { }
        public TraceListenerWithDTM(TextWriter writer, string name) : base(writer, name) { }

        public override void WriteLine(string message) {
            // The stamp is always 17 characters plus one space. Write is not overridden, so text
            // written without a line ending gets no stamp.
            base.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString("yy-MM-dd HH:mm:ss"), message));
        }
    }

}
