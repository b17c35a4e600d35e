// Module of the GPU stress test (loaded by BlazorToolBase from ./_content/GPUStressTest/): checks for
// WebGL and keeps the GPU busy by redrawing a shaded full-canvas quad on #glcanvas each frame.
let gl = null;
let frame = 0;
let running = false;

export function isWebGLAvailable() {
    try {
        const canvas = document.createElement('canvas');
        return !!(window.WebGLRenderingContext && (canvas.getContext('webgl') || canvas.getContext('experimental-webgl')));
    } catch (e) {
        return false;
    }
}

function compile(type, source) {
    const shader = gl.createShader(type);
    gl.shaderSource(shader, source);
    gl.compileShader(shader);
    return shader;
}

export function startRendering() {
    const canvas = document.getElementById('glcanvas');
    if (!canvas) {
        return;
    }
    gl = canvas.getContext('webgl') || canvas.getContext('experimental-webgl');
    if (!gl) {
        return;
    }
    const program = gl.createProgram();
    gl.attachShader(program, compile(gl.VERTEX_SHADER,
        'attribute vec2 p; void main() { gl_Position = vec4(p, 0.0, 1.0); }'));
    gl.attachShader(program, compile(gl.FRAGMENT_SHADER,
        'precision highp float; uniform float t; uniform vec2 r;' +
        'void main() { vec2 uv = gl_FragCoord.xy / r; float v = 0.0;' +
        'for (int i = 0; i < 256; i++) { v += sin(uv.x * float(i) + t) * cos(uv.y * float(i) - t); }' +
        'gl_FragColor = vec4(0.5 + 0.5 * sin(v), 0.5 + 0.5 * cos(v), 0.5, 1.0); }'));
    gl.linkProgram(program);
    gl.useProgram(program);
    const buffer = gl.createBuffer();
    gl.bindBuffer(gl.ARRAY_BUFFER, buffer);
    gl.bufferData(gl.ARRAY_BUFFER, new Float32Array([-1, -1, 1, -1, -1, 1, 1, 1]), gl.STATIC_DRAW);
    const position = gl.getAttribLocation(program, 'p');
    gl.enableVertexAttribArray(position);
    gl.vertexAttribPointer(position, 2, gl.FLOAT, false, 0, 0);
    const time = gl.getUniformLocation(program, 't');
    const resolution = gl.getUniformLocation(program, 'r');
    running = true;
    const draw = (ms) => {
        if (!running) {
            return;
        }
        canvas.width = canvas.clientWidth || 640;
        canvas.height = canvas.clientHeight || 480;
        gl.viewport(0, 0, canvas.width, canvas.height);
        gl.uniform1f(time, ms / 1000);
        gl.uniform2f(resolution, canvas.width, canvas.height);
        gl.drawArrays(gl.TRIANGLE_STRIP, 0, 4);
        frame = requestAnimationFrame(draw);
    };
    frame = requestAnimationFrame(draw);
}

export function stopRendering() {
    running = false;
    cancelAnimationFrame(frame);
    gl = null;
}
