// Default handler of the widget events that a page does not define: the event goes on.
function dnjDefaultEvent(name) {
    return true;
}
