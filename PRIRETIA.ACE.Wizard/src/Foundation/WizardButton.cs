/*
 * Bit flags for wizard buttons; each value is a distinct power of two, so buttons combine.
 */
using System;

namespace PRIRETIA.ACE.Wizard.Foundation
{
	[Flags]
	public enum WizardButton{Back=0x01, Next=0x02, Finish=0x04, DisabledFinish=0x08}
}
