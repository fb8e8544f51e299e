#!/usr/bin/env python3
"""Shows the errors of some not-yet-built files as they would be in the build, before the rest compiles.
Usage, from the project root: python3 .ci/tryparts.py OWN_GLOB... [--dep DEP_GLOB...]
Builds with the OWN files and DEP files put back (-p:TryFile). Roslyn reports no method-body error while any
declaration error stands, so a DEP file with a declaration error is left out again and the build repeated,
until only OWN files hold declaration errors. Prints the OWN files' errors (also in /tmp/tryparts.<pid>.log)."""
import glob, os, re, subprocess, sys

DECL = {'CS0246', 'CS0234', 'CS0535', 'CS0115', 'CS0102', 'CS0111', 'CS0539', 'CS0052', 'CS0311', 'CS0101',
        'CS0534', 'CS0738', 'CS0508', 'CS0506', 'CS0106', 'CS0542', 'CS0060', 'CS0050', 'CS0051', 'CS0053',
        'CS0054', 'CS0056', 'CS0057', 'CS0059', 'CS0061', 'CS0262', 'CS0263', 'CS0426', 'CS0305', 'CS0308',
        'CS0260', 'CS0261', 'CS0111', 'CS0082', 'CS0540', 'CS0541', 'CS0552', 'CS0553', 'CS0554', 'CS0555',
        'CS0556', 'CS0557', 'CS0558', 'CS0559', 'CS0563', 'CS0564', 'CS0567', 'CS0568', 'CS0574', 'CS0662',
        'CS0663', 'CS0685', 'CS0689', 'CS0695', 'CS0699', 'CS0702', 'CS0703', 'CS0704', 'CS0706', 'CS0708',
        'CS0709', 'CS0710', 'CS0711', 'CS0712', 'CS0713', 'CS0714', 'CS0715', 'CS0716', 'CS0722', 'CS0737',
        'CS0739', 'CS0750', 'CS0751', 'CS0752', 'CS0753', 'CS0754', 'CS0756', 'CS0757', 'CS0758', 'CS0759',
        'CS0260', 'CS0315', 'CS0314', 'CS0312', 'CS0313', 'CS0310', 'CS0452', 'CS0453', 'CS0462', 'CS0470',
        'CS0071', 'CS0066', 'CS0065', 'CS0531', 'CS0500', 'CS0501', 'CS0513', 'CS0527', 'CS0509', 'CS0146',
        'CS0229', 'CS0433', 'CS0436', 'CS0118', 'CS0104', 'CS0138', 'CS0576', 'CS1721', 'CS1722', 'CS0527'}
ERR = re.compile(r'^(?:.*?/)?(src/[^(:]+\.cs)\((\d+),\d+\): error (CS\d+): (.*?)( \[.*\])?$')
ROOT = os.getcwd() + '/'


def files(globs):
    out = set()
    for g in globs:
        out |= {f for f in glob.glob(g, recursive=True) if f.endswith('.cs')}
    return out


def main():
    args = sys.argv[1:]
    own_g, dep_g = (args[:args.index('--dep')], args[args.index('--dep') + 1:]) if '--dep' in args else (args, [])
    own, deps = files(own_g), files(dep_g) - files(own_g)
    lst = '/tmp/tryparts.%d.lst' % os.getpid()
    while True:
        open(lst, 'w').write(';'.join(sorted(own | deps)))
        out = subprocess.run(['dotnet', 'build', 'RobotLab.csproj', '-nologo', '-v:q', '-clp:NoSummary',
                              '-p:TryFile=' + lst], capture_output=True, text=True).stdout
        errs, other = set(), set()
        for line in out.replace(ROOT, '').splitlines():
            m = ERR.match(line.strip())
            if m:
                errs.add(m.groups()[:4])
            elif ': error ' in line:
                other.add(line.strip())
        drop = {f for f, _, code, _ in errs if f not in own and code in DECL}
        if not drop:
            break
        print('left out %d dependency files with declaration errors' % len(drop), flush=True)
        deps -= drop
    mine = sorted((f, int(l), c, m) for f, l, c, m in errs if f in own)
    text = '\n'.join('%s(%d): %s %s' % e for e in mine)
    open('/tmp/tryparts.%d.log' % os.getpid(), 'w').write(text)
    print(text)
    print("\n".join(sorted(other)[:10])[:3000])
    print('%d errors in %d of %d own files; %d errors in dependency files (not shown)' % (
        len(mine), len({e[0] for e in mine}), len(own), len(errs) - len(mine)))


main()
