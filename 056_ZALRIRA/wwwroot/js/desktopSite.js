// Page helpers the Standard skin's MainLayout imports ("./js/desktopSite.js"), called through
// ZALRIRA.SharedComponents.JsInterop.MainLayoutHelpers.
const classPrefix = (name) => name.split('-')[0] + '-';

function replaceBodyClass(prefix, cssClass) {
    const body = document.body;
    [...body.classList].filter(c => c.startsWith(prefix)).forEach(c => body.classList.remove(c));
    if (cssClass) body.classList.add(cssClass);
}

export function getBodyClasses() { return [...document.body.classList]; }
export function setFontClass(fontClass) { if (fontClass) replaceBodyClass(classPrefix(fontClass), fontClass); }
export function setThemeClass(themeClass) { if (themeClass) replaceBodyClass(classPrefix(themeClass), themeClass); }
export function setDarkMode(enabled) { document.body.classList.toggle('dark-mode', enabled); }
export function setBaseFontSize(size) { document.documentElement.style.fontSize = size; }
export function setRtl(active) { document.documentElement.dir = active ? 'rtl' : 'ltr'; }
export function setHtmlLang(lang) { document.documentElement.lang = lang; }

export function addStyleSheetRef(href) {
    if (document.querySelector(`link[href="${href}"]`)) return;
    const link = document.createElement('link');
    link.rel = 'stylesheet';
    link.href = href;
    document.head.appendChild(link);
}
export function removeStyleSheetRef(href) { document.querySelectorAll(`link[href="${href}"]`).forEach(l => l.remove()); }

export function addScriptSrc(src, inHead) {
    if (document.querySelector(`script[src="${src}"]`)) return;
    const script = document.createElement('script');
    script.src = src;
    (inHead ? document.head : document.body).appendChild(script);
}
export function removeScriptSrc(src, inHead) { (inHead ? document.head : document.body).querySelectorAll(`script[src="${src}"]`).forEach(s => s.remove()); }

export function addCssClassesToBody(cssClasses) { cssClasses.split(' ').filter(c => c).forEach(c => document.body.classList.add(c)); }
export function removeCssClassesFromBody(cssClasses) { cssClasses.split(' ').filter(c => c).forEach(c => document.body.classList.remove(c)); }
