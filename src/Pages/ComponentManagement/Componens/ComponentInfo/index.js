var createModal = new abp.ModalManager('/ComponentManagement/Componens/ComponentInfo/CreateModal');
var editModal = new abp.ModalManager('/ComponentManagement/Componens/ComponentInfo/EditModal');
createModal.onResult(function () { location.reload(); });
editModal.onResult(function () { location.reload(); });

document.getElementById('NewComponentInfoButton').onclick = function () { createModal.open(); };
document.querySelectorAll('.edit-button').forEach(function (button) {
    button.onclick = function () { editModal.open({ id: button.dataset.id }); };
});
