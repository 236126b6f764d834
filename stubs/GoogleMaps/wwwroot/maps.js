// Stand-in for the Google Maps JavaScript API, which can't be reached here. It has only what
// GoogleMapData calls: a Map with a centre and zoom, and Markers placed around that centre by a
// flat projection, which the mouse can drag where they are draggable.
window.google = { maps: {} };

google.maps.Map = class {
    constructor(div, options) {
        this.div = div;
        this.center = options.center;
        // Pixels per degree of latitude, and of longitude at the centre's latitude.
        this.yScale = 256 * Math.pow(2, options.zoom) / 360;
        this.xScale = this.yScale * Math.cos(this.center.lat * Math.PI / 180);
        div.style.position = 'relative';
        div.style.overflow = 'hidden';
        div.style.background = '#e8eed8';
        div.textContent = 'Stand-in map: Google Maps can\'t be reached.';
    }

    toPixel(position) {
        return {
            x: this.div.clientWidth / 2 + (position.lng - this.center.lng) * this.xScale,
            y: this.div.clientHeight / 2 - (position.lat - this.center.lat) * this.yScale
        };
    }

    toPosition(x, y) {
        return {
            lat: this.center.lat - (y - this.div.clientHeight / 2) / this.yScale,
            lng: this.center.lng + (x - this.div.clientWidth / 2) / this.xScale
        };
    }
};

google.maps.Marker = class {
    constructor(options) {
        this.position = options.position;
        this.element = document.createElement('div');
        this.element.title = options.title || '';
        // The marker's point is the centre of its 16-pixel pin; the title stands beside it.
        this.element.style.cssText = 'position: absolute; transform: translate(-8px, -8px); white-space: nowrap; user-select: none';
        const pin = document.createElement(options.icon ? 'img' : 'span');
        pin.style.cssText = 'display: inline-block; width: 16px; height: 16px; vertical-align: middle; border-radius: 50%; background: #c0392b';
        if (options.icon) {
            pin.src = options.icon;
            pin.draggable = false;
            pin.style.borderRadius = '0';
        }
        this.element.append(pin, ' ' + this.element.title);
        if (options.draggable) {
            this.element.style.cursor = 'move';
            this.element.addEventListener('mousedown', event => this.drag(event));
        }
        this.setMap(options.map);
    }

    getPosition() {
        const position = this.position;
        return { lat: () => position.lat, lng: () => position.lng };
    }

    // Shows the marker on the map, or takes it off where map is null.
    setMap(map) {
        this.map = map;
        if (!map) {
            this.element.remove();
            return;
        }
        const pixel = map.toPixel(this.position);
        this.element.style.left = pixel.x + 'px';
        this.element.style.top = pixel.y + 'px';
        map.div.append(this.element);
    }

    // Follows the mouse until the button is let go, then takes the position under the marker's point.
    drag(start) {
        start.preventDefault();
        const offset = { x: parseFloat(this.element.style.left) - start.clientX, y: parseFloat(this.element.style.top) - start.clientY };
        const move = event => {
            this.element.style.left = offset.x + event.clientX + 'px';
            this.element.style.top = offset.y + event.clientY + 'px';
        };
        const drop = event => {
            move(event);
            document.removeEventListener('mousemove', move);
            document.removeEventListener('mouseup', drop);
            this.position = this.map.toPosition(parseFloat(this.element.style.left), parseFloat(this.element.style.top));
        };
        document.addEventListener('mousemove', move);
        document.addEventListener('mouseup', drop);
    }
};
