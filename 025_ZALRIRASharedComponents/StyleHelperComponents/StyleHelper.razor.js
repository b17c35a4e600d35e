// Page-level style switches used by StyleHelper and MainLayoutHelpers.
export function getBodyClasses() {
    return Array.from(document.body.classList);
}

function replaceClassWithPrefix(prefix, newClass) {
    Array.from(document.body.classList)
        .filter(c => c.startsWith(prefix))
        .forEach(c => document.body.classList.remove(c));
    if (newClass) {
        document.body.classList.add(newClass);
    }
}

export function setFontClass(fontClass) {
    replaceClassWithPrefix("font-", fontClass);
}

export function setThemeClass(themeClass) {
    replaceClassWithPrefix("theme-", themeClass);
}

export function setDarkMode(enabled) {
    document.body.classList.toggle("dark-mode", enabled);
}

export function setBaseFontSize(size) {
    document.documentElement.style.fontSize = size;
}

export function setRtl(active) {
    document.documentElement.setAttribute("dir", active ? "rtl" : "ltr");
}

export function setHtmlLang(lang) {
    document.documentElement.setAttribute("lang", lang);
}

export function addStyleSheetRef(href) {
    if (document.querySelector(`link[rel="stylesheet"][href="${href}"]`)) {
        return;
    }
    const link = document.createElement("link");
    link.rel = "stylesheet";
    link.href = href;
    document.head.appendChild(link);
}

export function removeStyleSheetRef(href) {
    document.querySelectorAll(`link[rel="stylesheet"][href="${href}"]`).forEach(l => l.remove());
}

export function addScriptSrc(src, inHead) {
    if (document.querySelector(`script[src="${src}"]`)) {
        return;
    }
    const script = document.createElement("script");
    script.src = src;
    (inHead ? document.head : document.body).appendChild(script);
}

export function removeScriptSrc(src, inHead) {
    (inHead ? document.head : document.body).querySelectorAll(`script[src="${src}"]`).forEach(s => s.remove());
}

export function addCssClassesToBody(cssClasses) {
    cssClasses.split(" ").filter(c => c).forEach(c => document.body.classList.add(c));
}

export function removeCssClassesFromBody(cssClasses) {
    cssClasses.split(" ").filter(c => c).forEach(c => document.body.classList.remove(c));
}
