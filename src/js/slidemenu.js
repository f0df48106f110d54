// The home page's category slider: slideMenu.build(id, width) gives each category of the list in the
// element id an equal share of the width.
var slideMenu = {
    build: function (id, width) {
        var items = document.getElementById(id).getElementsByTagName('li');
        for (var i = 0; i < items.length; i++)
            items[i].style.width = Math.floor(width / items.length) + 'px';
    }
};
