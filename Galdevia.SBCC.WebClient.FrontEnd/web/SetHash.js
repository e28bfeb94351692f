// setHash(passwordId, hashId): the log-on button's script (the Logon and MobileLogon code-behind set it) puts the hex
// SHA-256 of the UTF-8 password into the PasswordHash box that the page posts (the service compares Base64(SHA-256)).
// The button's script first stops the status timer, whose variable the page declares on its first load only.
var m_statusTimer;
function setHash(passwordId, hashId) {
  var s = unescape(encodeURIComponent(document.getElementById(passwordId).value)), h = [], k = [], b = [], n = 0, p, i, j;
  for (p = 2; n < 64; p++) {
    for (i = 2; i * i <= p && p % i; i++);
    if (i * i > p) { if (n < 8) h[n] = (Math.pow(p, 1 / 2) * 4294967296) | 0; k[n++] = (Math.pow(p, 1 / 3) * 4294967296) | 0; }
  }
  for (i = 0; i < s.length; i++) b[i >> 2] |= s.charCodeAt(i) << (24 - (i % 4) * 8);
  b[s.length >> 2] |= 0x80 << (24 - (s.length % 4) * 8);
  b[(((s.length + 8) >> 6) << 4) + 15] = s.length * 8;
  for (i = 0; i < b.length; i += 16) {
    var w = [], a = h.slice(0);
    for (j = 0; j < 64; j++) {
      var x = w[j - 15], y = w[j - 2], e = a[4], c = a[0];
      w[j] = j < 16 ? b[i + j] | 0 : (((x >>> 7 | x << 25) ^ (x >>> 18 | x << 14) ^ (x >>> 3)) + w[j - 7]
        + ((y >>> 17 | y << 15) ^ (y >>> 19 | y << 13) ^ (y >>> 10)) + w[j - 16]) | 0;
      var t1 = a[7] + ((e >>> 6 | e << 26) ^ (e >>> 11 | e << 21) ^ (e >>> 25 | e << 7)) + ((e & a[5]) ^ (~e & a[6])) + k[j] + w[j];
      var t2 = ((c >>> 2 | c << 30) ^ (c >>> 13 | c << 19) ^ (c >>> 22 | c << 10)) + ((c & a[1]) ^ (c & a[2]) ^ (a[1] & a[2]));
      a = [(t1 + t2) | 0].concat(a);
      a[4] = (a[4] + t1) | 0;
      a.pop();
    }
    for (j = 0; j < 8; j++) h[j] = (h[j] + a[j]) | 0;
  }
  for (s = '', j = 0; j < 8; j++) s += ('0000000' + (h[j] >>> 0).toString(16)).slice(-8);
  document.getElementById(hashId).value = s;
}
