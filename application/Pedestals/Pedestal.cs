/*
 * Pedestal entity and a DTO with the same two fields, mapped member for member.
 */
using System;

namespace Zalvotia.Ics.PrefabricationYard.Pedestals
{
    public class Pedestal
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }

    public class PedestalDto
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
