/*
 * Package ticket entry that adds nothing to the fields it inherits from PackageElement.
 */
#region

using System;

#endregion

namespace evteTia
{
    [Serializable]
    public class PackageTicket : PackageElement
    {
    }
}
