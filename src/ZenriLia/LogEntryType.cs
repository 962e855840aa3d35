/*
 * Enumerates four log entry kinds: Info, Title, Warning and Error.
 */
namespace ZenriLia {

    internal enum LogEntryType {
        Info,
        Title,
        Warning,
        Error
    }
}
