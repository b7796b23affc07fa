/*
 * Declares an empty class with no members, so only its type carries meaning.
 */
namespace Zalvotia.Ics.BaseGroup.Localization;

public class BaseGroupResource
{
}
