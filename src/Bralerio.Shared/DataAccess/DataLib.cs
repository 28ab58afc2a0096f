/*
 * DataLib has no members or state; callers pass a fresh instance to PolicyStatus.
 */
namespace Bralerio.Shared.DataAccess;

public class DataLib
{
}
