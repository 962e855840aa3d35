/*
 * Declares one parameterless method, Desc, that returns a string.
 */
namespace BelviRo {

    internal interface IDescribable {

        string Desc();

    }
}
