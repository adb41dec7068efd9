/*
 * Form model shared by the create and edit modals. Its Display names are localization keys, and
 * the hidden fields carry yard, storage and state values through the form unchanged.
 */
using Zalvotia.Ics.ComponentManagement.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ComponentManagement.Web.Pages.ComponentManagement.Componens.ComponentInfo.ViewModels
{
    public class CreateEditComponentInfoViewModel
    {
        [Display(Name = "ComponentInfoName")]
        public string Name { get; set; }

        [Display(Name = "ComponentInfoCode")]
        public string Code { get; set; }

        [Display(Name = "ComponentInfoRemark")]
        public string Remark { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the value read on GET is posted back without being shown
        /// to the user.
        /// </summary>
        [HiddenInput]
        [Display(Name = "ComponentInfoYardId")]
        public Guid? YardId { get; set; }

        /// <summary>
        /// The ABP form tag helper fills this select from the page model's PedestalList property,
        /// so the containing page must load that list first.
        /// </summary>
        [SelectItems("PedestalList")]
        [Display(Name = "ComponentInfoPedestalId")]
        public Guid? PedestalId { get; set; }

        [HiddenInput]
        [Display(Name = "ComponentInfoStorageId")]
        public Guid? StorageId { get; set; }

        [HiddenInput]
        [Display(Name = "ComponentInfoState")]
        public ComponentInfoState State { get; set; }
    }
}
