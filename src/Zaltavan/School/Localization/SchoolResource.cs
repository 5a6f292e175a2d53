/*
 * Declares an empty class with no members, so only the type itself can be used.
 */
namespace Zaltavan.School.Localization;

public class SchoolResource;
