Type.registerNamespace('QualeNex.ExtendedListBox');

// The hidden ListBox keeps the choice in its selected options, so a postback sends exactly the
// values shown in the selected list; the two visible lists are only redrawn from it.
QualeNex.ExtendedListBox.ListBoxExtenderBehavior = function (element) {
    QualeNex.ExtendedListBox.ListBoxExtenderBehavior.initializeBase(this, [element]);
    this._images = [];
};

QualeNex.ExtendedListBox.ListBoxExtenderBehavior.prototype = {
    initialize: function () {
        QualeNex.ExtendedListBox.ListBoxExtenderBehavior.callBaseMethod(this, 'initialize');
        var listBox = this.get_element();
        var container = document.createElement('div');
        container.className = this._containerCssClass;
        this._catalogList = this._addList(container, this._catalogValuesLabel);
        var buttons = container.appendChild(document.createElement('div'));
        this._addImage(buttons, this._moveToSelectedImageUrl, true, false);
        this._addImage(buttons, this._moveToUnselectedImageUrl, false, false);
        this._addImage(buttons, this._moveAllToSelectedImageUrl, true, true);
        this._addImage(buttons, this._moveAllToUnselectedImageUrl, false, true);
        this._selectedList = this._addList(container, this._selectedValuesLabel);
        listBox.parentNode.insertBefore(container, listBox.nextSibling);
        listBox.style.display = 'none';
        this._redraw();
    },

    dispose: function () {
        for (var i = 0; i < this._images.length; i++) {
            $clearHandlers(this._images[i]);
        }
        QualeNex.ExtendedListBox.ListBoxExtenderBehavior.callBaseMethod(this, 'dispose');
    },

    // The lists have no name, so only the ListBox posts.
    _addList: function (container, label) {
        var column = container.appendChild(document.createElement('div'));
        column.appendChild(document.createElement('div')).appendChild(document.createTextNode(label));
        var list = column.appendChild(document.createElement('select'));
        list.multiple = true;
        list.size = this.get_element().size;
        return list;
    },

    _addImage: function (container, url, toSelected, all) {
        var image = container.appendChild(document.createElement('img'));
        image.src = url;
        $addHandler(image, 'click', Function.createDelegate(this, function () { this._move(toSelected, all); }));
        this._images.push(image);
    },

    // Each visible option's value is the index of its ListBox option.
    _move: function (toSelected, all) {
        var options = (toSelected ? this._catalogList : this._selectedList).options;
        for (var i = 0; i < options.length; i++) {
            if (all || options[i].selected) {
                this.get_element().options[options[i].value].selected = toSelected;
            }
        }
        this._redraw();
    },

    _redraw: function () {
        var options = this.get_element().options;
        this._catalogList.options.length = this._selectedList.options.length = 0;
        for (var i = 0; i < options.length; i++) {
            var list = options[i].selected ? this._selectedList : this._catalogList;
            list.options.add(new Option(options[i].text, i));
        }
    }
};

// The descriptor sets these properties through get_ and set_ accessors of exactly these names.
['moveToSelectedImageUrl', 'moveToUnselectedImageUrl', 'moveAllToSelectedImageUrl', 'moveAllToUnselectedImageUrl',
    'containerCssClass', 'catalogValuesLabel', 'selectedValuesLabel'].forEach(function (name) {
    var prototype = QualeNex.ExtendedListBox.ListBoxExtenderBehavior.prototype;
    prototype['get_' + name] = function () { return this['_' + name]; };
    prototype['set_' + name] = function (value) { this['_' + name] = value; };
});

QualeNex.ExtendedListBox.ListBoxExtenderBehavior.registerClass('QualeNex.ExtendedListBox.ListBoxExtenderBehavior', Sys.UI.Behavior);

Sys.Application.notifyScriptLoaded();
