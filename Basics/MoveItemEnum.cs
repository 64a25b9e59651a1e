/*
 * Move directions numbered 1 to 4, so the default value 0 matches no member.
 */
namespace Basics
{
    public enum MoveItemEnum
    {
        MoveUp = 1,
        MoveDown = 2,
        MoveLeft = 3,
        MoveRight = 4
    }
}
