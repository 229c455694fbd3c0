/*
 * Lists three operator modes, numbered 0, 1 and 2 in declared order.
 */
namespace VALDANO
{
    public enum OperatorMode
    {
        /// <summary>
        /// Being 0, None is the value of an unassigned OperatorMode field.
        /// </summary>
        None,
        Factory,
        Manager
    }
}
