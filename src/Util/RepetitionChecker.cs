/*
 * Reports whether an input equals the one seen on the previous call to this instance. NONE is
 * never a repeat, and each non-repeat becomes the new previous input.
 */
using BlockMania.Global;

namespace BlockMania.Util
{
    internal class RepetitionChecker
    {
        UserInput inputPrevious = UserInput.NONE;

        internal bool IsNotRepeating(UserInput input)
        {
            return !(IsRepeating(input));
        }

        internal bool IsRepeating(UserInput input)
        {

            if (input != UserInput.NONE && input == inputPrevious)
            {
                return true;
            }

            inputPrevious = input;
            return false;
        }
    }
}
