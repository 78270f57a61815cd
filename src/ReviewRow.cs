/*
 * Declares an empty sealed row type under the review models namespace.
 */
namespace App.ReviewModels
{
    public sealed class ReviewRow
    {
    }
}
