// TEMPORARY skeleton
namespace BelviRo {
}
