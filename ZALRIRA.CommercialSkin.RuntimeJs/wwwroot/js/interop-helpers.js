// Page helpers the Commercial layout imports as a module.
export function setRtl(active) {
    document.documentElement.setAttribute("dir", active ? "rtl" : "ltr");
}

export function setHtmlLang(lang) {
    document.documentElement.setAttribute("lang", lang);
}

function replaceBodyClass(prefix, cssClass) {
    const body = document.body;
    [...body.classList].filter(c => c.startsWith(prefix)).forEach(c => body.classList.remove(c));
    if (cssClass) body.classList.add(cssClass);
}

export function setFontClass(fontClass) {
    replaceBodyClass("hp-font-", fontClass);
}

export function setThemeClass(themeClass) {
    replaceBodyClass("diag-theme-", themeClass);
}
