// Page functions the Legacy skin calls through IJSRuntime (the host page loads this script from
// _content/ZALRIRA.LegacySkin/js/legacy-skin.js).
(function () {
    let allowedOrigin = null;

    // Runs a tool's own test script; the script reads window.currentTest for its context and
    // calls back into .NET through its dotNetRef (FireTestEvent, CancelTest, ...).
    window.setupTestCallbacksAndStartTest = function (info, dotNetRef) {
        window.currentTest = { context: info.testContext, dotNetRef: dotNetRef };
        window.CleanupTest();
        const script = document.createElement("script");
        script.id = "custom-test-script";
        script.textContent = info.js;
        document.body.appendChild(script);
    };

    window.CleanupTest = function () {
        const script = document.getElementById("custom-test-script");
        if (script) script.remove();
    };

    window.setDarkMode = function (enabled) {
        document.body.classList.toggle("dark-mode", !!enabled);
    };

    window.addOrUpdateStyle = function (cssContent) {
        let style = document.getElementById("launcher-style");
        if (!style) {
            style = document.createElement("style");
            style.id = "launcher-style";
            document.head.appendChild(style);
        }
        style.textContent = cssContent;
    };

    window.setAllowedOrigin = function (origin) {
        allowedOrigin = origin;
    };

    window.postMessage = (function (post) {
        return function (message, targetOrigin) {
            if (targetOrigin === undefined && window.parent && window.parent !== window && allowedOrigin) {
                window.parent.postMessage(message, allowedOrigin);
                return;
            }
            return post.call(window, message, targetOrigin === undefined ? "*" : targetOrigin);
        };
    })(window.postMessage);

    window.saveAs = function (fileName, content) {
        const link = document.createElement("a");
        link.href = URL.createObjectURL(new Blob([content], { type: "text/html" }));
        link.download = fileName;
        document.body.appendChild(link);
        link.click();
        link.remove();
        URL.revokeObjectURL(link.href);
    };
})();
