// The standard proxy auto-config (PAC) helpers, put in front of every PAC script.
// DNS goes through System.Net.Dns of the "System.dll" reference the engine is given.

function isPlainHostName(host) {
	return String(host).indexOf(".") < 0;
}

function dnsDomainIs(host, domain) {
	host = String(host).toLowerCase();
	domain = String(domain).toLowerCase();
	return host.length >= domain.length && host.substring(host.length - domain.length) == domain;
}

function localHostOrDomainIs(host, hostdom) {
	host = String(host).toLowerCase();
	hostdom = String(hostdom).toLowerCase();
	return host == hostdom || (isPlainHostName(host) && hostdom.indexOf(host + ".") == 0);
}

function __pacIsIp(s) {
	return /^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$/.test(String(s));
}

function __pacResolve(name, skipLoopback) {
	try {
		var addrs = System.Net.Dns.GetHostAddresses(name), loop = null;
		for (var i = 0; i < addrs.Length; i++) {
			var ip = String(addrs[i].ToString());
			if (!__pacIsIp(ip))
				continue;
			if (!skipLoopback || ip.indexOf("127.") != 0)
				return ip;
			loop = loop || ip;
		}
		return loop;
	} catch (e) {
		return null;
	}
}

function dnsResolve(host) {
	return __pacIsIp(host) ? String(host) : __pacResolve(String(host), false);
}

function isResolvable(host) {
	return dnsResolve(host) != null;
}

function myIpAddress() {
	return __pacResolve(String(System.Net.Dns.GetHostName()), true) || "127.0.0.1";
}

function dnsDomainLevels(host) {
	return String(host).split(".").length - 1;
}

function __pacOctets(ip) {
	var parts = String(ip).split("."), n = [];
	for (var i = 0; i < 4; i++)
		n[i] = parseInt(parts[i], 10) & 255;
	return n;
}

function isInNet(host, pattern, mask) {
	var ip = dnsResolve(host);
	if (!ip)
		return false;
	var a = __pacOctets(ip), p = __pacOctets(pattern), m = __pacOctets(mask);
	for (var i = 0; i < 4; i++) {
		if ((a[i] & m[i]) != (p[i] & m[i]))
			return false;
	}
	return true;
}

function shExpMatch(str, shexp) {
	var re = String(shexp).replace(/[.+^${}()|[\]\\\/]/g, "\\$&").replace(/\*/g, ".*").replace(/\?/g, ".");
	return new RegExp("^" + re + "$").test(String(str));
}

// Takes the trailing "GMT" off args; gives the current date in UTC or local time.
function __pacNow(args) {
	var gmt = args.length > 0 && String(args[args.length - 1]).toUpperCase() == "GMT";
	if (gmt)
		args.pop();
	var d = new Date();
	return gmt ? new Date(d.getUTCFullYear(), d.getUTCMonth(), d.getUTCDate(), d.getUTCHours(), d.getUTCMinutes(), d.getUTCSeconds()) : d;
}

// Compares lists of numbers, most significant first; start after end means the range wraps.
function __pacCompare(a, b) {
	for (var i = 0; i < a.length; i++) {
		if (a[i] != b[i])
			return a[i] < b[i] ? -1 : 1;
	}
	return 0;
}

function __pacInRange(now, start, end) {
	if (end == null)
		return __pacCompare(now, start) == 0;
	if (__pacCompare(start, end) <= 0)
		return __pacCompare(start, now) <= 0 && __pacCompare(now, end) <= 0;
	return __pacCompare(start, now) <= 0 || __pacCompare(now, end) <= 0;
}

var __pacDays = "SUN MON TUE WED THU FRI SAT".split(" ");
var __pacMonths = "JAN FEB MAR APR MAY JUN JUL AUG SEP OCT NOV DEC".split(" ");

function __pacIndex(list, name) {
	name = String(name).toUpperCase();
	for (var i = 0; i < list.length; i++) {
		if (list[i] == name)
			return i;
	}
	return -1;
}

function weekdayRange(wd1, wd2, gmt) {
	var args = Array.prototype.slice.call(arguments);
	var now = __pacNow(args);
	var start = __pacIndex(__pacDays, args[0]);
	var end = args.length > 1 ? [__pacIndex(__pacDays, args[1])] : null;
	return start >= 0 && __pacInRange([now.getDay()], [start], end);
}

// A day (1..31), a month name or a year (> 31), as [year, month, day] with the ones not given left out.
function __pacDateKey(args, now) {
	var y = null, m = null, d = null, key = [], nowKey = [];
	for (var i = 0; i < args.length; i++) {
		var month = __pacIndex(__pacMonths, args[i]);
		if (month >= 0)
			m = month;
		else if (Number(args[i]) > 31)
			y = Number(args[i]);
		else
			d = Number(args[i]);
	}
	if (y != null) { key.push(y); nowKey.push(now.getFullYear()); }
	if (m != null) { key.push(m); nowKey.push(now.getMonth()); }
	if (d != null) { key.push(d); nowKey.push(now.getDate()); }
	return [key, nowKey];
}

function dateRange() {
	var args = Array.prototype.slice.call(arguments);
	var now = __pacNow(args);
	if (args.length == 0)
		return false;
	var half = args.length == 1 ? 1 : args.length / 2;
	var start = __pacDateKey(args.slice(0, half), now);
	var end = args.length == 1 ? null : __pacDateKey(args.slice(half), now)[0];
	return __pacInRange(start[1], start[0], end);
}

// timeRange(hour) or timeRange(h1, h2), (h1, m1, h2, m2), (h1, m1, s1, h2, m2, s2); "GMT" may follow.
function timeRange() {
	var args = Array.prototype.slice.call(arguments);
	var now = __pacNow(args);
	if (args.length == 0)
		return false;
	var half = args.length == 1 ? 1 : args.length / 2;
	var nowKey = [now.getHours(), now.getMinutes(), now.getSeconds()].slice(0, half);
	var start = [], end = [];
	for (var i = 0; i < half; i++) {
		start.push(Number(args[i]));
		end.push(Number(args[half + i]));
	}
	return __pacInRange(nowKey, start, args.length == 1 ? null : end);
}
