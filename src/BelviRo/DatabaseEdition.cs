/*
 * Lists database edition tiers; Unknown is the default zero value.
 */
namespace BelviRo {

    internal enum DatabaseEdition {
        Unknown,
        Personal,
        Express,
        Standard,
        Enterprise
    }
}
