// Draws the page's <marker> elements on a Google map, one marker for each element id, and reads
// back where the player has dragged them.
window.GoogleMapData = {
    map: null,
    markers: {},

    // Called after each render of the page: a marker for each new <marker> element, at its
    // data-latitude and data-longitude, and none left for an element that has gone.
    draw: function (mapId, latitude, longitude) {
        const div = document.getElementById(mapId);
        if (typeof google === 'undefined' || !div) return;
        if (!this.map) this.map = new google.maps.Map(div, { center: { lat: latitude, lng: longitude }, zoom: 18 });

        const ids = new Set();
        for (const element of document.querySelectorAll('marker')) {
            ids.add(element.id);
            if (this.markers[element.id]) continue;
            this.markers[element.id] = new google.maps.Marker({
                map: this.map,
                position: { lat: parseFloat(element.dataset.latitude), lng: parseFloat(element.dataset.longitude) },
                draggable: element.dataset.draggable === 'true',
                icon: element.dataset.imageSrc,
                title: element.title
            });
        }
        for (const id of Object.keys(this.markers)) {
            if (ids.has(id)) continue;
            this.markers[id].setMap(null);
            delete this.markers[id];
        }
    },

    getMarkerLat: id => GoogleMapData.coordinate(id, position => position.lat()),
    getMarkerLng: id => GoogleMapData.coordinate(id, position => position.lng()),

    // The marker's current coordinate as a string, or an empty one where there is no such marker.
    coordinate: function (id, read) {
        const marker = this.markers[id];
        return marker ? String(read(marker.getPosition())) : '';
    }
};
