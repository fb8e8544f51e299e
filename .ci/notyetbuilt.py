#!/usr/bin/env python3
"""Recomputes the <Compile Remove> list of RobotLab.csproj: builds, moves every file that has an error
into the list, and repeats until the build passes. Run from the project root: python3 .ci/notyetbuilt.py
With --from-scratch it starts from an empty list (every file tried again)."""
import collections, os, re, subprocess, sys

PROJ = 'RobotLab.csproj'
BEGIN, END = '<!-- BEGIN NOT YET BUILT -->', '<!-- END NOT YET BUILT -->'
ERR = re.compile(r'^(?:/work/[^/]+/|.*?/)?(src/[^(:]+\.cs)\(\d+,\d+\): error (CS\d+)')
ROOT = os.getcwd() + '/'


def current():
    text = open(PROJ, encoding='utf-8').read()
    return set(re.findall(r'<Compile Remove="([^"]+)" />', text.split(BEGIN)[1].split(END)[0]))


def write(files):
    text = open(PROJ, encoding='utf-8').read()
    head, rest = text.split(BEGIN)
    _, tail = rest.split(END)
    lines, part = [], None
    program = any(f.endswith('/UI/View/Program.cs') for f in files)
    for f in sorted(files):
        if f.split('/')[1] != part:
            part = f.split('/')[1]
            lines.append('    <!-- %s -->' % f.split('/')[1])
        lines.append('    <Compile Remove="%s" />' % f)
    body = '\n'.join(lines)
    prop = ('\n  <!-- Until Program.Main compiles, the IDE builds as a library. -->\n'
            '  <PropertyGroup Condition="\'$(AllParts)\' != \'true\'">\n'
            '    <OutputType>Library</OutputType>\n    <StartupObject />\n  </PropertyGroup>') if program else ''
    tail = re.sub(r'\n  <!-- Until Program.Main compiles.*?</PropertyGroup>', '', tail, flags=re.S)
    tail = tail.replace('</ItemGroup>', '</ItemGroup>' + prop, 1)
    open(PROJ, 'w', encoding='utf-8').write(head + BEGIN + '\n' + body + '\n    ' + END + tail)


def build():
    out = subprocess.run(['dotnet', 'build', PROJ, '-nologo', '-v:q', '-clp:NoSummary'],
                         capture_output=True, text=True).stdout
    bad, other = set(), []
    for line in out.splitlines():
        if ': error ' not in line:
            continue
        line = line.replace(ROOT, '')
        m = ERR.match(line.strip())
        if m:
            bad.add(m.group(1))
        else:
            other.append(line.strip())
    return bad, other


def main():
    files = set() if '--from-scratch' in sys.argv else current()
    while True:
        write(files)
        bad, other = build()
        print('removed %d, new errors in %d files' % (len(files), len(bad)), flush=True)
        if not bad:
            if other:
                print('\n'.join(sorted(set(other))[:20]))
            break
        files |= bad
    print('per part:', dict(sorted(collections.Counter(f.split('/')[1] for f in files).items())))


main()
