// Page helpers called through ZALRIRA.SharedLib.JsInterop.WinDiagsJsFunctions.
window.WinDiagsJsFunctions = {
    hasInternetConnection: function () {
        return navigator.onLine;
    },
    focus: function (elementId, decorateWithStyle) {
        const element = document.getElementById(elementId);
        if (!element) {
            return;
        }
        element.focus({ focusVisible: decorateWithStyle !== false });
    },
    scrollElementIntoView: function (elementId) {
        const element = document.getElementById(elementId);
        if (element) {
            element.scrollIntoView({ behavior: "smooth", block: "nearest" });
        }
    },
    collapseSelectLists: function () {
        document.querySelectorAll("select").forEach(s => s.blur());
    },
    getBoundingClientRect: function (elementId) {
        const element = document.getElementById(elementId);
        if (!element) {
            return null;
        }
        const r = element.getBoundingClientRect();
        return { x: r.x, y: r.y, width: r.width, height: r.height, top: r.top, right: r.right, bottom: r.bottom, left: r.left };
    },
    elementExists: function (elementId) {
        return document.getElementById(elementId) !== null;
    },
    getScrollSizeInformation: function (elementId) {
        const element = document.getElementById(elementId);
        if (!element) {
            return null;
        }
        return { scrollWidth: element.scrollWidth, scrollHeight: element.scrollHeight, clientWidth: element.clientWidth, clientHeight: element.clientHeight };
    }
};
