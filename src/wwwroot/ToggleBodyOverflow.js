// Called by NavBar with true while its mobile menu is open, so the page behind it does not scroll.
window.toggleBodyOverflow = (open) => {
    document.body.style.overflow = open ? "hidden" : "";
};
