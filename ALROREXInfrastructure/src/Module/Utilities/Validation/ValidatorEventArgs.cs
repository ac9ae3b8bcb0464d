/*
 * Carries a validator's previous and new validity flags, both defaulting to false.
 */
using System;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    public class ValidatorEventArgs : EventArgs
    {
        public Boolean OldValue = false;
        public Boolean NewValue = false;
    }
}
