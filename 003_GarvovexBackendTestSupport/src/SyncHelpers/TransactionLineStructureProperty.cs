/*
 * Names the parts of a transaction line: data size, data, checksum, trail.
 */
namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public enum TransactionLineStructureProperty
    {
        DataSize,
        Data,
        Checksum,
        Trail
    }
}
