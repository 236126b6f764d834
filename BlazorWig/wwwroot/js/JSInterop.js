// The project's own JS that the components call.
window.JSInterop = {
    focusElement: function (id) {
        const element = document.getElementById(id);
        if (element) element.focus();
    }
};
