Producer
Producer's name
Art producer
Art producer's name
Product manager
Product manager's name
QA
QA's name
Sales manager
Sales manager's name
Producer
Producer's name
Art producer
Art producer's name
Product manager
Product manager's name
Programming
First programmer's name
Second programmer's name
2D art
First 2D artist's name
Second 2D artist's name
Third 2D artist's name
Fourth 2D artist's name
3D art
First 3D artist's name
Second 3D artist's name
Third 3D artist's name
Animation
First animator's name
Second animator's name
