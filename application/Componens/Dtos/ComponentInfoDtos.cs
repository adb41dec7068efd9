/*
 * Component DTOs. The create/update shape carries every editable entity field, and the read DTO
 * inherits it and adds only Id, so callers never supply the key on write.
 */
using System;
using Zalvotia.Ics.ComponentManagement.Enums;

namespace Zalvotia.Ics.ComponentManagement.Componens.Dtos
{
    public class ComponentInfoDto : CreateUpdateComponentInfoDto
    {
        public Guid Id { get; set; }
    }

    public class CreateUpdateComponentInfoDto
    {
        public string Name { get; set; }

        public string Code { get; set; }

        public string Remark { get; set; }

        public Guid? YardId { get; set; }

        public Guid? PedestalId { get; set; }

        public Guid? StorageId { get; set; }

        public ComponentInfoState State { get; set; }
    }
}
