// HelpCtrl 的提示框: 鼠标移到 title 为 "header=[标题] hideselects=[on]body=[内容]" 的元素上时,
// 在鼠标旁显示标题与内容(内容为HTML), 期间去掉浏览器自带的 title 提示; hideselects=[on] 时隐藏被提示框盖住的下拉框.
(function () {
    var box = null, owner = null, ownerTitle = "", hideselects = false, hidden = [];

    function showSelects() {
        while (hidden.length) hidden.pop().style.visibility = "";
    }

    function hideSelects() {
        var r = box.getBoundingClientRect(), selects = document.getElementsByTagName("select");
        for (var i = 0; i < selects.length; i++) {
            var s = selects[i].getBoundingClientRect();
            if (s.left < r.right && s.right > r.left && s.top < r.bottom && s.bottom > r.top) {
                selects[i].style.visibility = "hidden";
                hidden.push(selects[i]);
            }
        }
    }

    function move(e) {
        box.style.left = (e.pageX + 12) + "px";
        box.style.top = (e.pageY + 12) + "px";
        showSelects();
        if (hideselects) hideSelects();
    }

    function close() {
        if (!box) return;
        box.parentNode.removeChild(box);
        owner.title = ownerTitle;
        showSelects();
        box = owner = null;
    }

    document.addEventListener("mouseover", function (e) {
        for (var el = e.target; el && el.getAttribute && el != owner; el = el.parentNode) {
            var title = el.getAttribute("title") || "";
            var header = /header=\[([^\]]*)\]/.exec(title), body = /body=\[([\s\S]*)\]/.exec(title);
            if (header && body) {
                close();
                owner = el;
                ownerTitle = title;
                owner.title = "";
                hideselects = /hideselects=\[on\]/.test(title);
                box = document.createElement("div");
                box.style.cssText = "position:absolute;z-index:1000;max-width:300px;padding:4px 6px;border:1px solid #999;background:#ffffe1;font:12px sans-serif";
                box.innerHTML = "<b></b><div>" + body[1] + "</div>";
                box.firstChild.appendChild(document.createTextNode(header[1]));
                document.body.appendChild(box);
                move(e);
                return;
            }
        }
    });

    document.addEventListener("mousemove", function (e) {
        if (box) move(e);
    });

    document.addEventListener("mouseout", function (e) {
        if (owner && !(e.relatedTarget && owner.contains(e.relatedTarget))) close();
    });
})();
