// Namespaces that PRIRETIA.MACE.cs imports and takes nothing from.

namespace PRIRETIA.ACE.CLI.Foundation.Services
{
}

namespace PRIRETIA.ACE.CLI.Foundation.Aspects.IPC
{
}

namespace PRIRETIA.ACE.CLI.Component
{
}

namespace PRIRETIA.ACE.CLI.Component.IPC
{
}

namespace PRIRETIA.ACE.PAL
{
}
