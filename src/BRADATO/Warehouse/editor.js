// The Warehouse's text and XML editor in its plainest working form, shared by editor.html and
// editor-wk.html: a text area and what the program evaluates in the page (editor.setValue,
// editor.layout, editor.getModel().getLanguageIdentifier(), monaco.editor.setModelLanguage,
// monaco.editor.setTheme); each edit goes to the page's send(text).
var area = document.getElementById("text");
var language = "plain";
var model = { getLanguageIdentifier: function () { return { language: language }; } };
var editor = {
	getModel: function () { return model; },
	setValue: function (text) { area.value = text; },
	getValue: function () { return area.value; },
	layout: function (size) { area.style.width = size.width + "px"; area.style.height = size.height + "px"; }
};
var monaco = { editor: {
	setModelLanguage: function (m, name) { language = name; },
	setTheme: function (theme) { area.className = theme; }
} };
area.addEventListener("input", function () { send(area.value); });
