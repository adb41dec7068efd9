/*
 * Persisted component record with identity, descriptive text, optional yard, pedestal and storage
 * ids, and a lifecycle state. Its fields match the create/update DTO plus Id.
 */
using System;
using Zalvotia.Ics.ComponentManagement.Enums;

namespace Zalvotia.Ics.ComponentManagement.Componens
{
    public class ComponentInfo
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public string Remark { get; set; }

        public Guid? YardId { get; set; }

        public Guid? PedestalId { get; set; }

        public Guid? StorageId { get; set; }

        public ComponentInfoState State { get; set; }
    }
}
