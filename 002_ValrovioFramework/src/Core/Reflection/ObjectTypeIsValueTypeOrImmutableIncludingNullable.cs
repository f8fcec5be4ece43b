/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace Valrovio.Framework.Core.Reflection {
    internal class ObjectTypeIsValueTypeOrImmutableIncludingNullable {
    }
}
