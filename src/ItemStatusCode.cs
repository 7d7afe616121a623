/*
 * Numeric status codes for an item: none, new, updated or deleted.
 */
namespace IxleLix {
    public enum ItemStatusCode : int {
        None = 0,
        New = 1,
        Updated = 2,
        Deleted = 3,
    }
}
