/*
 * Four condition kinds, numbered zero to three in declaration order.
 */
namespace Cyrono.Enc.Client.v2.Annotations
{
    public enum AssertionConditionType
    {
        IS_TRUE = 0,
        IS_FALSE = 1,
        IS_NULL = 2,
        IS_NOT_NULL = 3,
    }
}
